namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The status bar of a module window.
	/// </summary>
	public class LVStatusBar : System.Windows.Forms.StatusBar
	{
	}
}
