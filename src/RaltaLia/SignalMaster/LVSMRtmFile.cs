/*
 * Stores a file name paired with a BIT, OUT or DLL type tag as a serializable object, with a
 * disposal pattern whose cleanup step does nothing.
 */
namespace RaltaLia.SignalMaster;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Serializable()]
public class LVSMRtmFile : IDisposable
{
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        // Dispose(true) runs the overridable cleanup, then suppresses finalization.
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private string fileName;
    private LVSMFileType fileType;
    private string mFileName;
    private LVSMFileType mFileType;
    public string FileName
    {
        get { return fileName; }
        set { fileName = value; }
    }

    public LVSMFileType FileType
    {
        get { return fileType; }
        set { fileType = value; }
    }

    public LVSMRtmFile(string iName, LVSMFileType iType)
    {
        this.mFileName = iName;
        this.fileName = iName;
        this.mFileType = iType;
        this.fileType = iType;
    }

    public LVSMRtmFile()
    {
        // The properties read only fileName and fileType, so after this constructor FileName
        // returns null and FileType is BIT, the enum's zero value.
        this.mFileName = "";
        this.mFileType = LVSMFileType.BIT;
    }

    public enum LVSMFileType
    {
        BIT = 0,
        OUT = 1,
        DLL = 2
    }
}
