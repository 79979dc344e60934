using System.ComponentModel;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// Empty holder class; the file's purpose is the Mode enum declared beside it.
	/// </summary>
	public class NAMESPACE
	{
		public NAMESPACE()
		{
		}
	}
		/// <summary>
		/// Specifies mode of operation.
		/// </summary>
		public enum Mode : int { 
								/// <summary>
								/// Measure AC Volts
								/// </summary>
								[System.ComponentModel.Description("LKEY_13")]
                                Volts = 0,
								/// <summary>
								/// Measure dBm
								/// </summary>
								[System.ComponentModel.Description("LKEY_14")]
                                dBm };

}
