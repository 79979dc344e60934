namespace RaltaLia.Windows.Forms
{
	public class LVStatusBar : System.Windows.Forms.StatusBar
	{
	}
}
