namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// The connections the ASK system diagram and RTM connections diagram show: none, those of
	/// the modulator and demodulator, or those plus the clock synchronization.
	/// </summary>
	public enum ShownConnections
	{
		Hide,
		Default,
		Synchro
	}
}
