namespace RaltaLia
{
	/// <summary>
	/// Handles the reading or writing of a <see cref="PropertyBag"/>'s property.
	/// </summary>
	public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
