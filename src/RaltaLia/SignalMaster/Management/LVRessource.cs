/*
 * Queries and sets board-wide state through the native handle in mSMHandle: version blocks, the
 * baud rate, the user text and the lock flag. Each method checks the handle (code 89), issues one
 * sm_get or sm_set command, and turns a non-zero status into an LVSMException. Results come back
 * in two ways. GetVersion fills an LVSMVersion the caller built, which is then read through its
 * accessors, and GetUsers returns a string converted from a native buffer by NogcChar2GcString. Of
 * the nested enums, only VersionType appears in a signature here.
 */
using System;

namespace RaltaLia.SignalMaster.Management
{
  public partial class LVRessource:LVSMManager
  {
    /// <summary>
    /// The high byte groups the values (0, 1, 2, 3, 4), with a small low byte inside each group;
    /// every value fits the ushort that GetVersion sends.
    /// </summary>
    public enum VersionType
    {
      HOSTSMAPI = 1,
      HOSTCOMMDRV = 2,
      HARDWARE = 256,
      FPGAFIRMWARE = 512,
      FPGACURRENT = 513,
      MCUFIRMWARE = 768,
      MCUCOMMDRV = 769,
      DSPFIRMWARE = 1024,
      DSPCURRENT = 1025
    }

    public enum ConnectionMode
    {
      CONNECTED = 1,
      DISCONNECTED = 0
    }
    public enum LockStatus
    {
      UNLOCKED = 0,
      LOCKED = 1
    }
    public enum BaudRate
    {
      BR_9600 = 9600,
      BR_19200 = 19200,
      BR_38400 = 38400,
      /// <summary>
      /// The member name reads 58600, but the value sent is 57600.
      /// </summary>
      BR_58600 = 57600,
      BR_115200 = 115200
    }
    /// <summary>
    /// TYPE_C6XX (1025) and TYPE_21160 (1026) share the high byte 4 with TYPE_ELAN520 (1024).
    /// </summary>
    public enum SignalMasterType
    {
      TYPE_ANY = 0,
      TYPE_56301 = 256,
      TYPE_SHARC = 512,
      TYPE_TMSC32 = 768,
      TYPE_ELAN520 = 1024,
      TYPE_C6XX = 1025,
      TYPE_21160 = 1026,
      TYPE_GCS = 1280,
      TYPE_WIN32 = 4096,
      TYPE_UNKNOWN = 65535
    }

      public unsafe LVRessource(void** iHandle):base()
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

    public LVRessource():base()
    {

    }

    /// <summary>
    /// Fills the caller's version buffer in place; oVersion must already be constructed so
    /// mSMVersion points to allocated memory.
    /// </summary>
    public void GetVersion(LVRessource.VersionType iVersionType,ref RaltaLia.SignalMaster.DataStructure.LVSMVersion oVersion)
    {
      unsafe
      {
        int status;


        
        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The pointer held by oVersion is passed rather than the object, so the native side writes
        // straight into its 134-byte block; after oVersion is disposed, that pointer is null.
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle,65539,(ushort)iVersionType,
      oVersion.mSMVersion,0);

        if(status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void SetBaudRate(uint iBaudRate)
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The rate is sent as given; a BaudRate value needs a cast to uint, e.g.
        // (uint)BaudRate.BR_58600 sends 57600.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 65793, iBaudRate, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public string GetUsers()
    {
      unsafe
      {
        int status;
        sbyte*  iUsers;
        
        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // The user list gets a buffer as long as the board's other texts (the version
        // descriptor), and the result is converted from it; the buffer is not freed here.
        iUsers = (sbyte*)C.signalmaster.@new(((uint)(128)));
        status = C.signalmaster.sm_get(*(int*)this.mSMHandle,66049,iUsers,0);
        if(status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        return NogcChar2GcString(iUsers);
      }
    }

    public void SetUser(string iUsers)
    {
      unsafe
      {
        int status;
        sbyte* opData;
        
        if(this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        opData = GcString2NogcChar(iUsers);
        // Command 66050 pairs with GetUsers' 66049; the converted text goes to ct before the
        // status check.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle,66050,opData,0);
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

    public void Lock()
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // Command 2 with 1 locks the board; Unlock sends the same command with 0.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 2, 1, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }

    public void Unlock()
    {
      unsafe
      {
        int status;
        if (this.mSMHandle == null)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(89);
        }
        // Sending 0 clears the flag Lock set with 1; nothing here checks that this object was the
        // one that sent the lock.
        status = C.signalmaster.sm_set(*(int*)this.mSMHandle, 2, 0, 0);
        if (status != 0)
        {
          throw new RaltaLia.SignalMaster.Exceptions.LVSMException(status);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
