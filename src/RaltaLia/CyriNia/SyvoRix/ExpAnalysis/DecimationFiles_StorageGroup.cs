namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	public class DecimationFiles_StorageGroup
	{
	}
}
