namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	public class LVData
	{
	}
}
