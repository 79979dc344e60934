namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Values the ADSL documents compare settings with.
	/// </summary>
	public class AdslConstants
	{
		/// <summary>
		/// The mode (<see cref="AdslSettings.CONSTELLATIONMODE"/>) in which the transmitter's data
		/// point tables open: frame by frame, when each table holds the frame just sent.
		/// </summary>
		public const int CSTL_MODE_ADSL = 0;
	}
}
