namespace RaltaLia.Windows.GuiComponents
{
	public enum MouseButton
	{
	}
}
