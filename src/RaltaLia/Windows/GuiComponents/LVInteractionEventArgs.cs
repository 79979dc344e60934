namespace RaltaLia.Windows.GuiComponents
{
	public class LVInteractionEventArgs : System.EventArgs
	{
	}
}
