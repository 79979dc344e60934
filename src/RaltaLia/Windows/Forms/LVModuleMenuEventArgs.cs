namespace RaltaLia.Windows.Forms
{
	public class LVModuleMenuEventArgs : System.EventArgs
	{
	}
}
