namespace RaltaLia.Acq.Rtm
{
    /// <summary>
    /// This enum represent allowed file type that can be loaded into the remote rtm.
    /// </summary>
    public enum RtmFileType
    {
        /// <summary>
        /// LoadProgram treats Bitstream as FPGA, RtmServer as DSP COFF, CustomDll as MCU DLL and
        /// Firmware as flash.
        /// </summary>
        Bitstream,
        RtmServer,
        CustomDll,
        Firmware
    }
}
