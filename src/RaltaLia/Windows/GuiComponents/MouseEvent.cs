namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// What the mouse did on a diagram object: a press, a release, a click (press and release
	/// on the object without dragging) or a double click.
	/// </summary>
	public enum MouseEvent
	{
		Down,
		Up,
		Click,
		DoubleClick
	}
}
