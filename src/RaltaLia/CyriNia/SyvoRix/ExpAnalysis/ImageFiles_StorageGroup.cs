namespace RaltaLia.CyriNia.SyvoRix.ExpAnalysis
{
	/// <summary>
	/// The captured images of an experiment.
	/// </summary>
	public class ImageFiles_StorageGroup : DecimationFiles_StorageGroup
	{
		public ImageFiles_StorageGroup(ExperienceInformation expInformation)
			: base(expInformation)
		{
		}
	}
}
