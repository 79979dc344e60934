namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// Display state of the connections in the system diagram.
	/// </summary>
	public enum ShownConnections : int
	{
		/// <summary>
		/// The numeric values are what the ShowConnections setting holds.
		/// </summary>
		Hide = 0,
		Default = 1,
	}
}
