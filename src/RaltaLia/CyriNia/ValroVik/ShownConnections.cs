namespace RaltaLia.CyriNia.ValroVik
{
	/// <summary>
	/// Connections shown on the module.
	/// </summary>
	public enum ShownConnections
	{
		/// <summary>
		/// Hide is the default value of the ShownConnections setting.
		/// </summary>
		Hide = 0,
		Default = 1,
	}
}
