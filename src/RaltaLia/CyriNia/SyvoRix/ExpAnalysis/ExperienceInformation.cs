namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// The experiment whose files a storage group keeps.
	/// </summary>
	public class ExperienceInformation
	{
	}
}
