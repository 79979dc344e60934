namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// A captured image, in the form saved to MAT files.
	/// </summary>
	public class Matlab_DataImage : LVData
	{
	}
}
