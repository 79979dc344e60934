namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// Connections shown on the diagrams; never sent to the RTM.
	/// </summary>
	public enum ShownConnections
	{
		Hide = 0,
		Default = 1
	}
}
