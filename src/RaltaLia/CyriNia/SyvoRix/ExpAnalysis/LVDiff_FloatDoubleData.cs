namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A waveform of the LVDiff module with real times.
	/// </summary>
	public class LVDiff_FloatDoubleData : LVData
	{
	}
}
