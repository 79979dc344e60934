namespace RaltaLia.Windows.GuiComponents
{
	public class LVContextMenuPopEventArgs : System.EventArgs
	{
	}
}
