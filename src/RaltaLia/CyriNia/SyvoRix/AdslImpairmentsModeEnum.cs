namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// The values of the mode setting (<see cref="AdslSettings.Setting.LiveMode"/>) the trellis
	/// coding document tests.
	/// </summary>
	public enum AdslImpairmentsModeEnum
	{
		/// <summary>Continuous display, the mode's value 1.</summary>
		Live = 1
	}
}
