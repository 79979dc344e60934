namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// The kind of the stored files that hold text (waveforms and captures as text).
	/// </summary>
	public class TextataFiles
	{
	}
}
