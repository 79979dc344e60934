namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// The kind of the stored files that hold images.
	/// </summary>
	public class ImageFiles
	{
	}
}
