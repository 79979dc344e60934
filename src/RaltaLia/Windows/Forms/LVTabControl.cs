namespace RaltaLia.Windows.Forms
{
	public class LVTabControl : System.Windows.Forms.TabControl
	{
	}
}
