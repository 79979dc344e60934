namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// The mouse button of an interaction with a diagram object.
	/// </summary>
	public enum MouseButton
	{
		None,
		Left,
		Right,
		Middle
	}
}
