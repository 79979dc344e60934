namespace RaltaLia.Acq.Rtm
{
    /// <summary>
    /// This enum represent allowed file type that can be loaded into the remote rtm.
    /// </summary>
    public enum RtmFileType
    {
        /// <summary>
        /// LoadProgram treats Bit as FPGA, Out as DSP COFF, Dll as MCU DLL and Firmware as flash.
        /// </summary>
        Bit,
        Out,
        Dll,
        Firmware
    }
}
