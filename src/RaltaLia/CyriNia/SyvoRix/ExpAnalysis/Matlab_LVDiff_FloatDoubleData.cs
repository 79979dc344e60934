namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A waveform of the LVDiff module with real times, in the form saved to MAT files.
	/// </summary>
	public class Matlab_LVDiff_FloatDoubleData : LVData
	{
	}
}
