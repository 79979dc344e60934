/*
 * Adds no operations of its own, so it exposes only what LVSMManager provides, plus constructors
 * that either adopt a handle or take the default.
 */
namespace RaltaLia.SignalMaster.Management
{
  public class LVSMTK:LVSMManager
  {
    public unsafe LVSMTK(void** iHandle):base()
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

    public LVSMTK():base()
    {

    }
  }
}
