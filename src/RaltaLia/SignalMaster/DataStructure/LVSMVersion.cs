/*
 * Wraps a 134-byte native block that holds a version record and reads and writes its fields
 * through raw pointer offsets. The block holds three 16-bit values at byte offsets 0, 2 and 4,
 * followed by up to 128 bytes of descriptor text from offset 6. The constructor allocates the
 * block, and Dispose frees it once and then nulls the pointer, so a second Dispose does nothing.
 * The getters and setters dereference the pointer directly, so they need the block to still be
 * allocated.
 */
using System;
using System.Runtime.InteropServices;

namespace RaltaLia.SignalMaster.DataStructure
{
  public class LVSMVersion : IDisposable
  {
    /// <summary>
    /// Owns the native block; it is set to null once the block is freed.
    /// </summary>
    public unsafe smVersion *mSMVersion;
    public unsafe LVSMVersion()
    {
      // The size is 134 bytes: 6 bytes for the three ushort fields plus 128 bytes of descriptor
      // text.
      this.mSMVersion = (smVersion*)C.signalmaster.@new(((uint)134));
      GC.KeepAlive(this);
    }

    unsafe private void vDispose()
    {
      if (this.mSMVersion != null)
      {
        C.signalmaster.delete(this.mSMVersion);
        this.mSMVersion = null;
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Reads the first two bytes of the block in the machine's native byte order.
    /// </summary>
    public unsafe ushort GetMajor()
    {
      return *(ushort*)this.mSMVersion;
    }

    public  unsafe void SetMajor(ushort iMajor)
    {
      *(ushort*)this.mSMVersion = (ushort)iMajor;
    }

    public unsafe ushort GetMinor()
    {
      // Minor sits at bytes 2..3 and build at bytes 4..5.
      return *(ushort *)((IntPtr)(this.mSMVersion) + 2);
    }

    public unsafe void SetMinor(ushort iMinor)
    {
      *(ushort*)((IntPtr)(this.mSMVersion) + 2) = (ushort)iMinor;
    }

    public unsafe ushort GetBuild()
    {
      return *(ushort*)((IntPtr)(this.mSMVersion) + 4);
    }

     public unsafe void SetBuild(ushort iBuild)
    {
      *(ushort*)((IntPtr)(this.mSMVersion) + 4) = (ushort)iBuild;
    }

    public unsafe string GetDescriptor()
    {
      int lLenght = 0;
      int lEndFor;
      // Counts bytes from offset 6 up to the first zero, capped at 128. The cap is checked first,
      // so a full unterminated descriptor is read as bytes 6..133 and byte 134 is never touched.
      smVersion* lTempValue = (smVersion*)((IntPtr)(this.mSMVersion) + 6);
      if ((*(sbyte *)lTempValue) != 0)
      {
        do
        {
          lLenght++;
          lTempValue = (smVersion*)((IntPtr)(lTempValue) + 1);
        }
        while (!(lLenght > 127 || (*(sbyte*)lTempValue) == 0));
      }
      char[] lResult = new char[lLenght];
      lEndFor = 0;
      if (lLenght > 0)
      {
        do
        {
          ref char lValue=ref lResult[lEndFor];
          // Each byte is read as signed and cast to char, so only byte values 0..127 map to the
          // same character code.
          lValue = (char)(*(sbyte *)((IntPtr)(this.mSMVersion) + lEndFor + 6));
          lEndFor++;
        }
        while (!(lEndFor >= lLenght));
      }
      return (new string(lResult));
    }

    public unsafe void SetDescriptor(string iDescriptor)
    {
      int lEndFor, lLenght;
      // Truncated to 128 characters to fit bytes 6..133; a shorter string is followed by a
      // terminating zero.
      if (iDescriptor.Length > 128)
      {
        lLenght = 128;
      }
      else
      {
        lLenght = iDescriptor.Length;
      }
      char[] lDescriptor = new char[lLenght];
      lDescriptor = iDescriptor.ToCharArray(0, lLenght);
      lEndFor = 0;
      if (lLenght > 0)
      {
        do
        {
          *(sbyte *)((IntPtr)(this.mSMVersion) + lEndFor + 6) = (sbyte)(lDescriptor[lEndFor]);
          lEndFor++;
        }
        while (!(lEndFor >= lLenght));
      }
      if (lLenght < 128)
      {
        *(sbyte *)((IntPtr)(this.mSMVersion) + lLenght + 6) = 0;
      }
    }
    /// <summary>
    /// With disposing false, nothing is released.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        vDispose();
      }
    }

    public void Dispose()
    {
      // Suppressing finalization after freeing stops any later finalizer run from doing cleanup a
      // second time.
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
