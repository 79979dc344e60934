namespace RaltaLia.Windows.GuiComponents
{
	public enum MouseEvent
	{
	}
}
