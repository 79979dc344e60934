namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A waveform of the LVDiff module with integer times.
	/// </summary>
	public class LVDiff_IntDoubleData : LVData
	{
	}
}
