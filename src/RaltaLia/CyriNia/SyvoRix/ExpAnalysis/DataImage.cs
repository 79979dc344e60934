namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A captured image.
	/// </summary>
	public class DataImage : LVData
	{
	}
}
