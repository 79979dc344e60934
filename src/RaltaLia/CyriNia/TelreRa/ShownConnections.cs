namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// Enumerates the possible mapping of the RTM Connections
	/// </summary>
	public enum ShownConnections
	{
		/// <summary>
		/// Setting 8 holds one of these values, set by clicking RECTANGLE_9, RECTANGLE_10 or
		/// RECTANGLE_13.
		/// </summary>
		Hide,		// Shows no connection	
		Default,    // Shows the connections for Modulator + Demodulator
		Syncro,   // Shows the connections for Modulator + Demodulator + All Clocks Synchronization
	}
}
