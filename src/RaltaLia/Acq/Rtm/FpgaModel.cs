/*
 * Maps FPGA part names to integer codes. ValidateRTM casts each detected FPGA model to this type
 * and compares it with the expected model.
 */
namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of FpgaModel.
	/// </summary>
	public enum FpgaModel
	{
		XCV50		= 0x00000050,
		XCV300		= 0x00000300,
		XCV800		= 0x00000800,
		XCV1000E	= 0x0001000E,
		XC2V1000	= 0x002A1000,
		XC2V3000	= 0x002A3000,
		XC2V6000	= 0x002A6000,
		XC2V8000	= 0x002A8000,
		/// <summary>
		/// These three names share one value, so any of them matches the same detected code.
		/// </summary>
		XC4010E		= 0x0004020E,
		XC4013E		= 0x0004020E,
		XC4020E		= 0x0004020E,
		XC4028EX	= 0x004028E1,
		XC2S300E	= 0x0025300E,
		XC2S400E	= 0x0025400E,
		XC3S500E	= 0x0035500E,
		XC3S1200E	= 0x0351200E,
		XC3S1600E	= 0x0351600E,
		XC6SLX16	= 0x00006516
	}
}
