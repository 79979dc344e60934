namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslTransmitterDocument
	{
		/// <summary>
		/// Shows the link from the transmitter to the BNC outputs while the transmitter is the
		/// BNC source (<see cref="AdslSettings.BNC_SOURCE"/>), and hides it otherwise.
		/// </summary>
		public void ShowConstellationOutput(bool show)
		{
			GetObject("SEGMENT_BNC").IsVisible = show;
			RefreshThreadSafe();
		}
	}
}
