namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	public class ImageFiles_StorageGroup
	{
	}
}
