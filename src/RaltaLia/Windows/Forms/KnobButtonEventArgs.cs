namespace RaltaLia.Windows.Forms
{
	public class KnobButtonEventArgs : System.EventArgs
	{
	}
}
