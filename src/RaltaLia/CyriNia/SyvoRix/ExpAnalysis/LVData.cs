namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// Data captured during an experiment, kept in a storage group as a file.
	/// </summary>
	public class LVData
	{
	}
}
