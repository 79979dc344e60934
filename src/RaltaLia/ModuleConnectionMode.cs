namespace RaltaLia
{
	/// <summary>
	/// How a module reaches its hardware.
	/// </summary>
	public enum ModuleConnectionMode
	{
		/// <summary>No connection is set up.</summary>
		NOCONNECTION,
		/// <summary>The module drives a connected RTM.</summary>
		CONNECTED,
		/// <summary>The module runs without an RTM.</summary>
		SIMULATION
	}
}
